/*
 * Three behavior-free data classes for user records: a directory user, that user joined with area
 * and profile fields, and a link between a user id and a profile id.
 */
namespace Seguro.Shared.Dto
{
    public class UsersADDto
    {
        public int IdUsuario { get; set; }
        public string UserNameAD { get; set; }
        public string UserNumber { get; set; }
        public string UserMail { get; set; }
        public string UserDisplayName { get; set; }
        public string UserCC { get; set; }
        public int IdCatArea { get; set; }
        public bool IsActive { get; set; }
    }

    public class UsuarioPerfilAreaDto
    {
        public int IdUsuario { get; set; }
        public string UserNameAD { get; set; }
        public string UserNumber { get; set; }
        public string UserMail { get; set; }
        public string UserDisplayName { get; set; }
        public string UserCC { get; set; }
        /// <summary>
        /// Nullable here, unlike IdCatArea in UsersADDto, so a row with no area can be represented.
        /// </summary>
        public int? IdCatArea { get; set; }
        public string Area { get; set; }
        public bool IsActive { get; set; }
        public int IdUsuarioPerfil { get; set; }
        public int IdCatPerfil { get; set; }
        /// <summary>
        /// Nullable, while IdCatPerfil is a plain int that defaults to 0 when unset.
        /// </summary>
        public string? Perfil { get; set; }
    }

    public class UsuarioPerfilDto
    {
        public int IdUsuarioPerfil { get; set; }
        public int IdUsuarioAD { get; set; }
        public int IdCatPerfil { get; set; }
    }
}
