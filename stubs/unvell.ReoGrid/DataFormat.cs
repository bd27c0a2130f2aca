// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
namespace unvell.ReoGrid.DataFormat
{
    public class NumberDataFormatter
    {
        /// <summary>Number format: fixed decimal places.</summary>
        public class NumberFormatArgs
        {
            public short DecimalPlaces { get; set; }
        }
    }

    public class DateTimeDataFormatter
    {
        /// <summary>Date format: a .NET pattern such as yyyy-MM-dd.</summary>
        public class DateTimeFormatArgs
        {
            public string Format { get; set; }
        }
    }
}
