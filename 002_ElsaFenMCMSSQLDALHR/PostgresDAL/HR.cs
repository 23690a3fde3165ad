namespace ElsaFen.MC.PostgresDAL.HR
{
    /// <summary>
    /// The HR stores under the PostgresDAL names that FactoryTC loads.
    /// </summary>
    public class DeletedEmployee : MSSQLDAL.HR.DeletedEmployee { }

    public class Department : MSSQLDAL.HR.Department { }

    public class Employee : MSSQLDAL.HR.Employee { }

    public class Template : MSSQLDAL.HR.Template { }

    public class ParkCarNumber : MSSQLDAL.HR.ParkCarNumber { }
}
