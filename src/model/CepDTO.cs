/*
 * Plain carrier for a postal-code address record, every field a string, with lowercase property
 * names used as they stand.
 */
namespace JalveNor.model
{
    public class CepDTO
    {
        public string cep { get; set; }
        public string logradouro { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string localidade { get; set; }
        public string uf { get; set; }
        public string ibge { get; set; }
        public string gia { get; set; }
        public string ddd { get; set; }
        public string siafi { get; set; }
    }
}
