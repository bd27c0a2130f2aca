namespace BralaFen.Common
{
    /// <summary>
    /// Namespace of the designer's shared helpers, imported by DesignerForm.
    /// </summary>
    internal static class Common
    {
    }
}
