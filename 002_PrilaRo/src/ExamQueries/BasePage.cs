using App.MarkupPages;

namespace ExamQueries
{
    /// <summary>
    /// The base of the pages that import ExamQueries and are open without sign-in (the user
    /// registration form and the interface page): ValidationPage's helpers, no session check.
    /// </summary>
    public class BasePage : ValidationPage
    {
    }
}
