namespace JaltaDex
{
    /// <summary>
    /// Vertical alignment choices for cell content.
    /// </summary>
    public enum VerticalPosition
    {
        /// <summary>
        /// 垂直方向向上对齐
        /// </summary>
        TopAlign,

        /// <summary>
        /// 垂直方向上的中间对齐
        /// </summary>
        MiddleAlign,

        /// <summary>
        /// 垂直方向向下对齐
        /// </summary>
        BottonSAlign
    }
}
