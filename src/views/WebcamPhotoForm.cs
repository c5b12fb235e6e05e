/*
 * Shows a live feed from the first detected video input device, lets the user freeze a frame, drag
 * a rectangle over it to crop, and passes the cropped bitmap to the IWebcam given to the
 * constructor. Frames arrive on the device's own thread, are resized to 650x365, and are swapped
 * into picCaptura on the UI thread. Freezing a frame makes picCorte share the same bitmap held in
 * originalImage, so the frame swap must not dispose it. Mouse handlers on picCorte build
 * cropRectangle, and releasing the mouse crops into picRevisao. Closing the form stops the device
 * and waits for its thread to end.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using OxyPlot;
using JalveNor.classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalveNor.views
{
    ///<summary>Formulário que se comunica com uma webcam pra captura de fotos.
    ///Retorna uma imagem tratada pro IWebcam definido no construtor</summary>

    public class WebcamPhotoForm : Form
    {
        /// <summary>
        /// Latest resized frame. Each new frame replaces it and disposes the old one, except when
        /// the old one is the image frozen in picCorte.
        /// </summary>
        private Bitmap originalImage;
        /// <summary>
        /// Normalized selection in picCorte client coordinates. It is reset to empty on each mouse
        /// press.
        /// </summary>
        private Rectangle cropRectangle;
        private bool isDragging = false;
        private Point startPoint;

        /// <summary>
        /// Stays null when no device is found or Load fails before creating it; FormClosing checks
        /// for that.
        /// </summary>
        public VideoCaptureDevice videoDevice;
        private FilterInfoCollection videoDevices;
        private IWebcam returner;

        public WebcamPhotoForm(IWebcam returnForm)
        {
            this.InitializeComponent();
            this.returner = returnForm;
        }

        private void WebcamPhotoForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Only the first entry (index 0) is ever opened, even when several cameras are
                // present.
                videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if(videoDevices.Count == 0)
                {
                    Utils.Erro("Nenhuma webcam foi detectada");
                    Cursor.Current = Cursors.Default;
                    this.Close();
                    return;
                }
                videoDevice = new VideoCaptureDevice(videoDevices[0].MonikerString);

                // The handler is called on the device's capture thread, not the UI thread.
                videoDevice.NewFrame += new NewFrameEventHandler(VideoDevice_NewFrame); // link us

                videoDevice.Start();
            } catch (Exception ex)
            {
                Utils.Erro("Erro ao iniciar a webcam: " + ex.Message);
                Cursor.Current = Cursors.Default;
                this.Close();
                return;
            } finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void VideoDevice_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            try
            {
                Bitmap quadro;
                // The clone lives only long enough to be resized. Only the 650x365 copy is kept.
                using (var frame = (Bitmap)eventArgs.Frame.Clone())
                    quadro = ResizeImage(frame, 650, 365);

                // The device raises frames on its own thread: the frame is shown, and the one it replaces
                // released (unless it was captured for cropping), on the UI thread.
                BeginInvoke((Action)(() =>
                {
                    // Runs on the UI thread, so swapping this field does not race with
                    // btnCapturar_Click reading picCaptura.Image.
                    var anterior = originalImage;
                    originalImage = quadro;
                    picCaptura.Image = originalImage;
                    // After Capturar, picCorte.Image and the previous frame are the same object.
                    // Disposing it would leave the crop source unusable.
                    if (anterior != picCorte.Image)
                        anterior?.Dispose();
                }));
            } catch(Exception ex)
            {
                Utils.Erro("Erro ao capturar o frame: " + ex.Message);
            }
        }

        /// <summary>
        /// Stretches to exactly the requested size without keeping the aspect ratio. For example,
        /// 1280x720 becomes 650x365, scaled by about 0.508 on both axes. Returns null after
        /// reporting any error.
        /// </summary>
        private Bitmap ResizeImage(Bitmap originalImage, int newWidth, int newHeight)
        {
            try
            {
                Bitmap resizedImage = new Bitmap(newWidth, newHeight);
                using (Graphics g = Graphics.FromImage(resizedImage))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(originalImage, 0, 0, newWidth, newHeight);
                }
                return resizedImage;
            } catch(Exception ex)
            {
                Utils.Erro("Erro ao redimensionar a imagem: " + ex.Message);
                return null;
            }
        }

        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            startPoint = e.Location;
            cropRectangle = Rectangle.Empty;
        }

        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Draw a rectangle as mouse moves
                int width = e.X - startPoint.X;
                int height = e.Y - startPoint.Y;
                // Any drag direction gives a positive rectangle. Dragging from (300,200) to
                // (100,50) gives x=100, y=50, width=200, height=150.
                cropRectangle = new Rectangle(Math.Min(startPoint.X, e.X), Math.Min(startPoint.Y, e.Y), Math.Abs(width), Math.Abs(height));
                // Refresh repaints at once, so pictureBox_Paint draws the updated rectangle while
                // the mouse moves.
                picCorte.Refresh(); // Triggers the Paint event to show the rectangle
            }
        }

        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;

            // Cropping the image
            if (picCorte.Image == null) return;
            // A plain click, or a purely horizontal or vertical drag, leaves width or height at 0,
            // so nothing is cropped.
            if(cropRectangle.Width > 0 && cropRectangle.Height > 0)
            {
                // The frozen frame is 650x365 inside a 650x365 Zoom box, so mouse coordinates map
                // one to one onto image pixels.
                Bitmap croppedImage = CropImage((Bitmap)picCorte.Image, cropRectangle);
                picRevisao.Image = croppedImage;
                tabControlFotos.SelectedTab = tabRevisao;
            }
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (isDragging)
            {
                using (Pen pen = new Pen(Color.Red, 2))
                {
                    // Drawn only while dragging, so the outline disappears on the next repaint
                    // after release.
                    e.Graphics.DrawRectangle(pen, cropRectangle);
                }
            }
        }

        private Bitmap CropImage(Bitmap source, Rectangle cropRect)
        {
            try
            {
                Bitmap croppedImage = new Bitmap(cropRect.Width, cropRect.Height);
                using (Graphics g = Graphics.FromImage(croppedImage))
                {
                    // Copies the cropRect region of the source, at pixel scale, to the origin of
                    // the new bitmap.
                    g.DrawImage(source, 0, 0, cropRect, GraphicsUnit.Pixel);
                }
                return croppedImage;
            } catch(Exception ex)
            {
                Utils.Erro("Erro ao cortar a imagem: " + ex.Message);
                return null;
            }
        }

        private void WebcamPhotoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (videoDevice != null && videoDevice.IsRunning)
                {
                    videoDevice.SignalToStop();
                    // Blocks until the capture thread has finished.
                    videoDevice.WaitForStop();
                }
            } catch (Exception ex)
            {
                Utils.Erro("Erro ao fechar a webcam. Não funcionará novamente até você reiniciar o aplicativo.\r\n" + ex.Message);
            }
        }

        private void btnCapturar_Click(object sender, EventArgs e)
        {
            try
            {
                // Shares the current frame object instead of copying it. Later frames assign new
                // bitmaps to picCaptura, so picCorte keeps the frozen one.
                picCorte.Image = picCaptura.Image;
                tabControlFotos.SelectedTab = tabCorte;
            } catch(Exception ex)
            {
                Utils.Erro("Erro ao capturar a imagem: " + ex.Message);
            }
        }

        private void btnVoltarCorte_Click(object sender, EventArgs e)
        {
            tabControlFotos.SelectedTab = tabCaptura;
        }

        private void btnVoltarRevisao_Click(object sender, EventArgs e)
        {
            tabControlFotos.SelectedTab = tabCorte;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // picRevisao stays empty until a crop has succeeded.
            if (picRevisao.Image != null)
            {
                returner.ReturnImagem(picRevisao.Image);
                // Closing raises FormClosing, which stops the camera.
                this.Close();
            } else
            {
                Utils.Alert("Não há imagem definida");
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases only the designer component container, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Captura, Corte and Revisão tabs and wires the button, mouse, paint, Load and
        /// FormClosing handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.picCaptura = new System.Windows.Forms.PictureBox();
            this.tabControlFotos = new System.Windows.Forms.TabControl();
            this.tabCaptura = new System.Windows.Forms.TabPage();
            this.btnCapturar = new System.Windows.Forms.Button();
            this.tabCorte = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVoltarCorte = new System.Windows.Forms.Button();
            this.picCorte = new System.Windows.Forms.PictureBox();
            this.tabRevisao = new System.Windows.Forms.TabPage();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnVoltarRevisao = new System.Windows.Forms.Button();
            this.picRevisao = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptura)).BeginInit();
            this.tabControlFotos.SuspendLayout();
            this.tabCaptura.SuspendLayout();
            this.tabCorte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCorte)).BeginInit();
            this.tabRevisao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRevisao)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaptura
            // 
            this.picCaptura.Location = new System.Drawing.Point(0, 0);
            this.picCaptura.Name = "picCaptura";
            this.picCaptura.Size = new System.Drawing.Size(650, 365);
            this.picCaptura.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCaptura.TabIndex = 0;
            this.picCaptura.TabStop = false;
            // 
            // tabControlFotos
            // 
            this.tabControlFotos.Controls.Add(this.tabCaptura);
            this.tabControlFotos.Controls.Add(this.tabCorte);
            this.tabControlFotos.Controls.Add(this.tabRevisao);
            this.tabControlFotos.Location = new System.Drawing.Point(1, 1);
            this.tabControlFotos.Name = "tabControlFotos";
            this.tabControlFotos.SelectedIndex = 0;
            this.tabControlFotos.Size = new System.Drawing.Size(658, 432);
            this.tabControlFotos.TabIndex = 4;
            // 
            // tabCaptura
            // 
            this.tabCaptura.Controls.Add(this.btnCapturar);
            this.tabCaptura.Controls.Add(this.picCaptura);
            this.tabCaptura.Location = new System.Drawing.Point(4, 24);
            this.tabCaptura.Name = "tabCaptura";
            this.tabCaptura.Padding = new System.Windows.Forms.Padding(3);
            this.tabCaptura.Size = new System.Drawing.Size(650, 404);
            this.tabCaptura.TabIndex = 0;
            this.tabCaptura.Text = "Captura";
            this.tabCaptura.UseVisualStyleBackColor = true;
            // 
            // btnCapturar
            // 
            this.btnCapturar.Image = global::JalveNor.Properties.Resources.camera;
            this.btnCapturar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCapturar.Location = new System.Drawing.Point(554, 371);
            this.btnCapturar.Name = "btnCapturar";
            this.btnCapturar.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnCapturar.Size = new System.Drawing.Size(90, 27);
            this.btnCapturar.TabIndex = 1;
            this.btnCapturar.Text = "Capturar";
            this.btnCapturar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCapturar.UseVisualStyleBackColor = true;
            this.btnCapturar.Click += new System.EventHandler(this.btnCapturar_Click);
            // 
            // tabCorte
            // 
            this.tabCorte.Controls.Add(this.label1);
            this.tabCorte.Controls.Add(this.btnVoltarCorte);
            this.tabCorte.Controls.Add(this.picCorte);
            this.tabCorte.Location = new System.Drawing.Point(4, 24);
            this.tabCorte.Name = "tabCorte";
            this.tabCorte.Padding = new System.Windows.Forms.Padding(3);
            this.tabCorte.Size = new System.Drawing.Size(650, 404);
            this.tabCorte.TabIndex = 1;
            this.tabCorte.Text = "Corte";
            this.tabCorte.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(322, 377);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Use o mouse e desenhe um quadro para recortar a imagem";
            // 
            // btnVoltarCorte
            // 
            this.btnVoltarCorte.Image = global::JalveNor.Properties.Resources.arrow_left;
            this.btnVoltarCorte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVoltarCorte.Location = new System.Drawing.Point(7, 371);
            this.btnVoltarCorte.Name = "btnVoltarCorte";
            this.btnVoltarCorte.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnVoltarCorte.Size = new System.Drawing.Size(76, 27);
            this.btnVoltarCorte.TabIndex = 2;
            this.btnVoltarCorte.Text = "Voltar";
            this.btnVoltarCorte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVoltarCorte.UseVisualStyleBackColor = true;
            this.btnVoltarCorte.Click += new System.EventHandler(this.btnVoltarCorte_Click);
            // 
            // picCorte
            // 
            this.picCorte.Location = new System.Drawing.Point(0, 0);
            this.picCorte.Name = "picCorte";
            this.picCorte.Size = new System.Drawing.Size(650, 365);
            this.picCorte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCorte.TabIndex = 1;
            this.picCorte.TabStop = false;
            this.picCorte.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.picCorte.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.picCorte.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.picCorte.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // tabRevisao
            // 
            this.tabRevisao.Controls.Add(this.btnConfirmar);
            this.tabRevisao.Controls.Add(this.btnVoltarRevisao);
            this.tabRevisao.Controls.Add(this.picRevisao);
            this.tabRevisao.Location = new System.Drawing.Point(4, 24);
            this.tabRevisao.Name = "tabRevisao";
            this.tabRevisao.Padding = new System.Windows.Forms.Padding(3);
            this.tabRevisao.Size = new System.Drawing.Size(650, 404);
            this.tabRevisao.TabIndex = 2;
            this.tabRevisao.Text = "Revisão";
            this.tabRevisao.UseVisualStyleBackColor = true;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(543, 371);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnConfirmar.Size = new System.Drawing.Size(98, 27);
            this.btnConfirmar.TabIndex = 5;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnVoltarRevisao
            // 
            this.btnVoltarRevisao.Image = global::JalveNor.Properties.Resources.arrow_left;
            this.btnVoltarRevisao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVoltarRevisao.Location = new System.Drawing.Point(7, 371);
            this.btnVoltarRevisao.Name = "btnVoltarRevisao";
            this.btnVoltarRevisao.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnVoltarRevisao.Size = new System.Drawing.Size(76, 27);
            this.btnVoltarRevisao.TabIndex = 4;
            this.btnVoltarRevisao.Text = "Voltar";
            this.btnVoltarRevisao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVoltarRevisao.UseVisualStyleBackColor = true;
            this.btnVoltarRevisao.Click += new System.EventHandler(this.btnVoltarRevisao_Click);
            // 
            // picRevisao
            // 
            this.picRevisao.Location = new System.Drawing.Point(0, 0);
            this.picRevisao.Name = "picRevisao";
            this.picRevisao.Size = new System.Drawing.Size(650, 365);
            this.picRevisao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRevisao.TabIndex = 1;
            this.picRevisao.TabStop = false;
            // 
            // WebcamPhotoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 435);
            this.Controls.Add(this.tabControlFotos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WebcamPhotoForm";
            this.Text = "Webcam";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebcamPhotoForm_FormClosing);
            this.Load += new System.EventHandler(this.WebcamPhotoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picCaptura)).EndInit();
            this.tabControlFotos.ResumeLayout(false);
            this.tabCaptura.ResumeLayout(false);
            this.tabCorte.ResumeLayout(false);
            this.tabCorte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCorte)).EndInit();
            this.tabRevisao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRevisao)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox picCaptura;
        private System.Windows.Forms.TabControl tabControlFotos;
        private System.Windows.Forms.TabPage tabCaptura;
        private System.Windows.Forms.TabPage tabCorte;
        private System.Windows.Forms.TabPage tabRevisao;
        private System.Windows.Forms.Button btnCapturar;
        private System.Windows.Forms.PictureBox picCorte;
        private System.Windows.Forms.PictureBox picRevisao;
        private System.Windows.Forms.Button btnVoltarCorte;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnVoltarRevisao;
        private System.Windows.Forms.Label label1;
    }
}
