// Stand-in for AForge.Video / AForge.Video.DirectShow (the webcam; a device, not served by NuGet): one camera that
// delivers generated frames (a moving colour gradient with the time) through NewFrame, only the members
// WebcamPhotoForm calls. As with the device, frames are raised on the camera's own thread, and each frame is
// released once NewFrame returns.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string nome, string moniker) { Name = nome; MonikerString = moniker; }
        public string Name { get; }
        public string MonikerString { get; }
    }

    // The video input devices: the one generated camera.
    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid categoria)
        {
            // Any other category gives an empty collection here, unlike AForge, which lists the
            // installed devices of that category.
            if (categoria == FilterCategory.VideoInputDevice)
                Add(new FilterInfo("Câmera gerada", "@device:stub:camera0"));
        }
    }

    public class VideoCaptureDevice
    {
        private Thread thread;
        private volatile bool parar;

        public VideoCaptureDevice(string moniker) { Source = moniker; }

        public string Source { get; }
        public event NewFrameEventHandler NewFrame;
        public bool IsRunning => thread != null && thread.IsAlive;

        public void Start()
        {
            if (IsRunning)
                return;
            parar = false;
            thread = new Thread(() =>
            {
                for (int n = 0; !parar; n++)
                {
                    Entregar(Gerar(n));
                    // Frames are always 640×480 and come roughly every 100 ms plus drawing time,
                    // whereas AForge delivers the device's own resolution and rate.
                    Thread.Sleep(100);
                }
            }) { IsBackground = true, Name = "camera" };
            thread.Start();
        }

        public void SignalToStop() => parar = true;

        public void WaitForStop()
        {
            // This stub sets the stop flag itself, whereas AForge's WaitForStop only waits and
            // expects SignalToStop to have been called first.
            parar = true;
            thread?.Join();
        }

        private void Entregar(Bitmap quadro)
        {
            if (!parar)
                NewFrame?.Invoke(this, new NewFrameEventArgs(quadro));
            quadro.Dispose();
        }

        private static Bitmap Gerar(int n)
        {
            var quadro = new Bitmap(640, 480);
            using (var g = Graphics.FromImage(quadro))
            using (var fundo = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 640, 480),
                       Color.FromArgb(n * 7 % 256, 90, 160), Color.FromArgb(20, n * 3 % 256, 60), 45f))
            using (var fonte = new Font(FontFamily.GenericSansSerif, 24))
            {
                g.FillRectangle(fundo, 0, 0, 640, 480);
                g.FillEllipse(Brushes.Khaki, 220 + (int)(60 * Math.Sin(n / 5.0)), 120, 200, 240);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), fonte, Brushes.White, 20, 420);
            }
            return quadro;
        }
    }
}
