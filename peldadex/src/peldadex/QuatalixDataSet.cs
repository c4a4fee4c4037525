using System.Data;

namespace peldadex
{
    /// <summary>
    /// The station's data set (dsMain); Station only initialises it.
    /// </summary>
    public class QuatalixDataSet : DataSet
    {
    }
}

namespace peldadex.QuatalixDataSetTableAdapters
{
    // The table adapters Station creates and never uses.
    public class MAINRECORDSTableAdapter { }
    public class REPETIONTableAdapter { }
    public class SPORTSTableAdapter { }
    public class MANSTableAdapter { }
    public class EXCERSISETableAdapter { }
}
