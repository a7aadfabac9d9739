namespace Models
{
    /// <summary>
    /// The Models name of Models2.AnswerRequest: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class AnswerRequest : Models2.AnswerRequest
    {
    }
}
