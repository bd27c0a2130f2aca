namespace JaltaDex
{
    /// <summary>
    /// Horizontal alignment choices for cell content.
    /// </summary>
    public enum HorizontalPosition
    {
        /// <summary>
        /// 水平方向向左对齐
        /// </summary>
        LeftAlign,

        /// <summary>
        /// 水平方向居中对齐
        /// </summary>
        CenterAlign,

        /// <summary>
        /// 水平方向向右对齐
        /// </summary>
        RightAlign
    }
}
