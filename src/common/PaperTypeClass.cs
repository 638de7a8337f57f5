namespace common
{
    /// <summary>
    /// A paper for printing: its size name, its width and height in hundredths of an inch (as the
    /// paper is fed, before any turn) and whether it is printed landscape.
    /// </summary>
    public class PaperTypeClass
    {
        public PaperTypeClass()
        {
            size = PageSizes.A4;
            Width = 827;
            Height = 1169;
        }

        public PageSizes size { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsLandscape { get; set; }

        /// <summary>
        /// A paper of a standard size with its own width and height; a cheque form keeps 768 x 212.
        /// </summary>
        public static PaperTypeClass FromSize(PageSizes size, bool isLandscape)
        {
            PaperTypeClass paper = new PaperTypeClass();
            paper.size = size;
            paper.IsLandscape = isLandscape;
            switch (size)
            {
                case PageSizes.A5:
                    paper.Width = 583;
                    paper.Height = 827;
                    break;
                case PageSizes.Letter:
                    paper.Width = 850;
                    paper.Height = 1100;
                    break;
                case PageSizes.Cheques_768x212:
                    paper.Width = 768;
                    paper.Height = 212;
                    break;
            }
            return paper;
        }

        /// <summary>Width of the printed page, turned when landscape.</summary>
        public int PageWidth
        {
            get { return IsLandscape ? Height : Width; }
        }

        /// <summary>Height of the printed page, turned when landscape.</summary>
        public int PageHeight
        {
            get { return IsLandscape ? Width : Height; }
        }
    }
}
