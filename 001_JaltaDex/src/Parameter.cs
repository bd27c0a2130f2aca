namespace JaltaDex
{
    public class Parameter
    {
        public string Name { get; set; }

        public string DataType { get; set; }

        public Parameter()
        {

        }

        /// <summary>
        /// The data type is held as text and is not checked against any known type name.
        /// </summary>
        public Parameter(string name, string datatype)
        {
            Name = name;
            DataType = datatype;
        }
    }
}
