namespace JalveNor.model
{
    // A contract model a package can use: its title and the S3 key of its HTML template (Utils.GetModelosContrato).
    public class ModeloContrato
    {
        public string Titulo { get; set; }
        public string Arquivo { get; set; }
    }
}
