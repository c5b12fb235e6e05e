/*
 * A voucher issued to a client by a user, with amount, refundable flag, notes and a derived
 * status. It keeps its own Id and Guid rather than inheriting CALDEVIAEntity, and its name
 * properties read Cliente and UserGerador without null checks, so both must be loaded.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Vale
    {
        public int Id { get; set; }
        public bool Usado { get; set; }
        public decimal Valor { get; set; }
        public string ValorMoeda
        {
            get { return JalveNor.Utils.FormatarMoeda(this.Valor); }
        }
        public virtual Cliente Cliente { get; set; }
        public string NomeCliente
        {
            get { return this.Cliente.Nome; }
        }
        public System.DateTime Data { get; set; }
        public virtual User UserGerador { get; set; }
        public string UserGeradorNome
        {
            get { return this.UserGerador.Nome; }
        }
        public string Status
        {
            get
            {
                // Cancellation wins: an inactive voucher shows "Cancelado" even if used; otherwise
                // a used one gives "Utilizado", else "Disponível". Ativo has no initializer, so a
                // new voucher reads "Cancelado" until set.
                if (this.Ativo == false) { return "Cancelado"; }
                else if (this.Usado == true) { return "Utilizado"; }
                return "Disponível";
            }
        }
        public bool Reembolsavel { get; set; }
        public string ReembolsavelSimNao
        {
            get { return (this.Reembolsavel == false) ? "Não" : "Sim"; }
        }
        public string Obs { get; set; }
        public bool Ativo { get; set; }
        public System.Guid? Guid { get; set; }

        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "Id:Código",
            "ValorMoeda:Valor",
            "NomeCliente:Cliente",
            "Data:Criado em",
            "UserGeradorNome:Usuário",
            "Status",
            "ReembolsavelSimNao:Reembolsável",
            "Obs",
        };
    }
}
