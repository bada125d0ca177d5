/*
 * Holds a list of page images, adding nothing beyond List<Image>.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CoolPrintPreview
{
    class PageImageList : List<Image>
    {
        public PageImageList()
          : base()
        {
        }
    }
}
