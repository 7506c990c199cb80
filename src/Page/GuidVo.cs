using System.Windows;

namespace CYVOTRA.Page
{
    /// <summary>
    /// One step of the first-run tour: the element it points at and the hint shown beside it.
    /// </summary>
    public class GuidVo
    {
        public FrameworkElement Uc { get; set; }
        public string Content { get; set; }
    }
}
