/*
 * Records a client's waiting-list entry for a package, with the seller who logged it and the date.
 * Its text properties read through Pacote, Cliente and Vendedor, so each of these must be set
 * before they are used. The two lists pick columns for the general waiting list and for the
 * package screen, which leaves out the package name.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Espera : CALDEVIAEntity
    {
        public virtual Pacote Pacote { get; set; }
        public virtual Cliente Cliente { get; set; }
        public virtual User Vendedor { get; set; }
        public DateTime Data { get; set; }
        public string NomePacote => this.Pacote.Titulo;
        public string NomeCliente => this.Cliente.Nome;
        public string CelularCliente => this.Cliente.Celular;
        public string NomeVendedor => Vendedor.Nome;

        public Espera()
        { }

        public static List<string> Exibir = 
            new List<string>() { 
                "Data:Lançado em",
                "NomePacote:Pacote", 
                "NomeCliente:Cliente", 
                "CelularCliente:Contato", 
                "NomeVendedor:Vendedor"};

        public static List<string> ExibirTelaPacote =
            new List<string>() { 
                "Data",
                "NomeCliente:Cliente",
                "CelularCliente:Contato",
                "NomeVendedor:Vendedor"};

    }
}
