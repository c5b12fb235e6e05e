/*
 * Application user with login data, profile and an optional partner agency; its display texts add
 * the agency name and a yes/no active flag.
 */
namespace JalveNor.model;

public class User
{
    public int Id { get; set; }

    public string Nome { get; set; }
    public string NomeComAgencia { get
        {
            // Without an agency this is just Nome; with one it becomes "Nome (agency name)".
            return AgenciaParceira == null ? Nome : Nome + " (" + AgenciaParceira.Nome + ")";
        }
    }

    public string? CPF { get; set; }
    public string Email { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }
    public string Perfil { get; set; }
    public virtual Agente AgenciaParceira { get; set; }
    public bool Ativo { get; set; }
    public string Ativado
    {
        get
        {
            return (this.Ativo == false) ? "Não" : "Sim";
        }
    }
    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "NomeComAgencia:Nome",
        "Email:E-mail",
        "Login",
        "Perfil",
        "Ativado"
    };
}
