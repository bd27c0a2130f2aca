/*
 * A parameter described by a name and a data type name; the parameterless constructor leaves both
 * null.
 */
namespace JaltaDex
{
    public class Parameter
    {
        public Parameter()
        {

        }

        public Parameter(string name,string datatype)
        {
            this.Name = name;
            this.DataType = datatype;
        }

        public string Name { get; set; }
        public string DataType { get; set; }
    }
}
