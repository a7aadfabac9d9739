namespace DataAccess4
{
    /// <summary>
    /// The typed bank repository under the name DataAccess.TypedBankService uses (DataAccess4.BankRepository):
    /// every member is DataAccess2.BankRepository's.
    /// </summary>
    public class BankRepository : DataAccess2.BankRepository
    {
    }
}
