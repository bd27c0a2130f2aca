/*
 * Declares an empty public class with no members.
 */
using JaltaDex.Model;
using unvell.ReoGrid.CellTypes;

namespace BralaFen.Business
{
    public class DataTransformHelper
    {

    }
}
