namespace JalveNor.model
{
    /// <summary>
    /// Para pegar algo extra que n existe na tabela
    /// </summary>
    public class InfoDTO
    {
        /// <summary>
        /// The parameterless constructor leaves both Item and Valor null.
        /// </summary>
        public InfoDTO() { }

        public InfoDTO(string item, string valor)
        {
            Item = item;
            Valor = valor;
        }

        public string Item { get; set; }
        public string Valor { get; set; }
    }
}
