/*
 * Client register holding identity documents, contacts, address, health notes and audit users,
 * plus values computed on read: age category, preferred phone, main document and latest trip date.
 * Age comes from DataNascimento through Utils, the category compares it with thresholds read from
 * configuration, and the latest trip scans the loaded Passagens and their packages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Cliente : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public string Categoria {
            get
            {
                // Both config values are read and converted on every access, and the infant check
                // runs first with strict less-than: with thresholds 2 and 12, age 1 is infant, age
                // 2 child, age 12 adult.
                return (Idade < Convert.ToInt32(Utils.GetConfig("IDADE_CRIANCA_COLO")) ? "Criança de colo" :
                        (Idade < Convert.ToInt32(Utils.GetConfig("IDADE_CRIANCA")) ? "Criança" : "Adulto"));
            }
        }
        public string CPF { get; set; }

        public string Documento { get; set; }
        public string Emissor { get; set; }
        public string Passaporte { get; set; }

        public DateTime DataNascimento { get; set; }

        public string LocalNascimento { get; set; }


        public string Telefone { get; set; }
        public string Celular { get; set; }

        public string TamanhoCamiseta { get; set; }

        public int NumeroCalcado { get; set; }

        public string Profissao { get; set; }
        /// <summary>
        /// Uses Celular when it is non-null and Utils.LimpaNumero of it is above zero; otherwise
        /// returns Telefone, which may itself be null.
        /// </summary>
        public string FonePrimario { get { return (Celular != null && Utils.LimpaNumero(Celular) > 0 ? Celular : Telefone); } }
        public string Email { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string CEP { get; set; }
        public string Observacoes { get; set; }
        public string ContatoEmergenciaNome { get; set; }
        public string ContatoEmergenciaTelefone { get; set; }
        public string AlergiasProblemasSaude { get; set; }
        public string RemedioContinuo { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }

        public virtual User UserCadastro { get; set; }
        public virtual User UserAlteracao { get; set; }

        public virtual Agente Agente { get; set; }

        /// <summary>
        /// New clients start active.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public bool RestricaoCredito { get; set; }
        /// <summary>
        /// Exibir includes the computed DocumentoPrincipal and ExibirMortos the computed
        /// UltimaViagem alongside stored fields.
        /// </summary>
        public static List<string> Exibir = new List<string>() { "Nome", "Categoria", "DocumentoPrincipal:Documento", "Telefone", "Celular", "Email", "RestricaoCredito:Negativado" };
        public static List<string> ExibirMortos = new List<string>() { "Nome", "Categoria", "Telefone", "Celular", "Email", "UltimaViagem:Data da última viagem" };
        public virtual Anexo Foto { get; set; }
        public virtual List<Anexo> Documentos { get; set; }
        public virtual List<Passagem> Passagens { get; set; }

        /// <summary>
        /// Takes the first of CPF, Documento or Passaporte that holds digits; Emissor is appended
        /// when set, and the passport branch runs even when Passaporte is null, giving only the
        /// prefix.
        /// </summary>
        public string DocumentoPrincipal { get { return (CPF != null && Utils.RemoveNonNumeric(CPF).Length > 0 ? $"CPF {CPF}" : (Documento != null && Utils.RemoveNonNumeric(Documento).Length > 0 ? $"Doc: {Documento} {(Emissor != null ? Emissor:"")}" : $"Passaporte {Passaporte}" ));  } }

        public int Idade => Utils.CalcularIdade(DataNascimento);

        public DateTime UltimaViagem {
            get
            {
                // With no tickets this returns DateTime.MinValue instead of letting Max fail on an
                // empty list.
                if (Passagens == null || Passagens.Count == 0)
                    return DateTime.MinValue;
                // Every ticket needs its Pacote loaded, since its departure date is read directly.
                return Passagens.Max(p => p.Pacote.DataPartida);
            }
        }
        
    }
}
