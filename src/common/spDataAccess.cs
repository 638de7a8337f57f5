namespace spDataAccess
{
    /// <summary>
    /// Named only by the alias in Request.cs; common.DBAccess is the class that file uses.
    /// </summary>
    public class DataAccess
    {
    }
}
