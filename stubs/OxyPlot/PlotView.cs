// Stand-in for OxyPlot.WindowsForms (its PlotView control), written for this project because
// OxyPlot.WindowsForms is not served for net48 here. It draws the PlotModel it is given with
// OxyPlot.SkiaSharp's PNG exporter and shows that image, redrawn at the control's size.
// Only what JalveNor calls is provided: a Control with Model (Dock comes from Control).
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.SkiaSharp;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control
    {
        private PlotModel model;

        public PlotView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        public PlotModel Model
        {
            get { return model; }
            set { model = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (model == null || Width < 2 || Height < 2) return;
            using (var png = new MemoryStream())
            {
                new PngExporter { Width = Width, Height = Height }.Export(model, png);
                png.Position = 0;
                using (var image = Image.FromStream(png))
                    e.Graphics.DrawImage(image, 0, 0, Width, Height);
            }
        }
    }
}
