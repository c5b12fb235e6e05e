namespace JalveNor.classes
{
    // What WebcamPhotoForm returns its photo to.
    public interface IWebcam
    {
        /// <summary>
        /// Called with the photo once it is taken; the implementer decides what to do with it.
        /// </summary>
        void ReturnImagem(Image imagem);
    }
}
