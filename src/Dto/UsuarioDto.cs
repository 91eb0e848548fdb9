/*
 * Carries login and user data and turns a JWT string into a logged-in user. UsrLoggedDto and
 * UsrADLoggedDto each read the token's claims by type name, convert them to ints, booleans, and
 * JSON-deserialised lists and objects, and turn the exp claim into a local-time session expiry.
 * Users_AD_Dto is the base of UsrADLoggedDto, whose profile, store and area members reuse
 * CatPerfilDto, TiendasAD_Dto and CatAreaDto. The remaining types are plain carriers.
 */
using System.Dynamic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;

namespace Seguro.Shared.Dto
{
    public class AreaDto {
        public int IdCatArea { get; set; }
        public string Area { get; set; }
    }

    public class DominioDto
    {
        public int IdCatDominioSeguro { get; set; }
        public string Dominio { get; set; }
    }

    public class PerfilDto {
        public int IdCatPerfil { get; set; }

        public string Descripcion { get; set; } = null!;
    }

    public class UsuarioDto
    {
        public string fullToken { get; set; }

    }

    public class LoginDto {
        public string username { get; set; }
        public string? NoEmpleado { get; set; }
        public string password { get; set; }

    }

    /// <summary>
    /// Marked [Obsolete], so any use compiles with a warning.
    /// </summary>
    [Obsolete]
    public class registroDto
    {
        public int idCatPerfil { get; set; }
        public string? Area { get; set; }
        public string? tienda { get; set; }
        public string nombre { get; set; }
        public string contrasenia { get; set; }
        public string correoRecuperacion { get; set; }
    }

    public class UsrLoggedDto {

        public int Id { get; set; }
        public int IdPerfil { get; set; }

        public int? IdTienda { get; set; }

        public string Name { get; set; }

        public string Mail { get; set; }

        public DateTime SessionExpDateTime { get; set; }
        public string Token { get; set; }

        public bool _usrInfoComplete { get; set; }

        public UsrLoggedDto() { }
        /// <summary>
        /// Parses the token with JwtSecurityTokenHandler.ReadToken and reads the claims Id,
        /// IdPerfil, IdTienda, Name, Username, exp and isCompleted; if any of these is absent, the
        /// constructor throws.
        /// </summary>
        public UsrLoggedDto(string _Token) {

            var authHeader                  = new JwtSecurityTokenHandler().ReadToken(_Token);
            var tokenS                      = authHeader as JwtSecurityToken;
            var claims                      = tokenS.Claims;

            var idC                         = claims.FirstOrDefault(o => o.Type == "Id");
            // Convert.ToInt32 throws FormatException for non-numeric text, so the Id and IdPerfil
            // claims must hold digits.
            this.Id                         = System.Convert.ToInt32(idC.Value);

            var idP                         = claims.FirstOrDefault(o => o.Type == "IdPerfil");
            this.IdPerfil                   = System.Convert.ToInt32(idP.Value);

            var idT                         = claims.FirstOrDefault(o => o.Type == "IdTienda");
            int storeTemp                   = 0;
            // TryParse leaves 0 when the text is not a number, so an IdTienda claim of "" or "abc"
            // gives IdTienda 0, never null.
            Int32.TryParse(idT.Value, out storeTemp);
            this.IdTienda                   = storeTemp;

            var name                        = claims.FirstOrDefault(o => o.Type == "Name");
            this.Name                       = name.Value.ToString();

            // Mail is taken from the Username claim, not from a separate mail claim.
            var mail                        = claims.FirstOrDefault(o => o.Type == "Username");
            this.Mail                       = mail.Value.ToString();

            // exp is seconds since the Unix epoch; DateTimeOffset.DateTime has Unspecified kind,
            // which ConvertTimeFromUtc treats as UTC before shifting to the server's local zone,
            // so 10:00 UTC becomes 11:00 on a UTC+1 server.
            DateTime sessionDateTimeUTC     = System.DateTimeOffset.FromUnixTimeSeconds(long.Parse(claims.First(c => c.Type == "exp").Value)).DateTime;
            TimeZoneInfo zonaHoraria        = TimeZoneInfo.Local;
            this.SessionExpDateTime         = TimeZoneInfo.ConvertTimeFromUtc(sessionDateTimeUTC, zonaHoraria);
            this.Token = _Token;

            var usrInfoComplete = claims.FirstOrDefault(c => c.Type == "isCompleted").Value;

            // Convert.ToBoolean accepts "True" or "false" in any case and throws FormatException
            // for other text such as "1".
            _usrInfoComplete = Convert.ToBoolean( usrInfoComplete );

        }
    }

    public class Users_AD_Dto {
        public int IdUsuario { get; set; }
        public string UserNameAD { get; set; } = null!;
        public string? UserNumber { get; set; }
        public string UserMail { get; set; } = null!;
        public string UserDisplayName { get; set; } = null!;
        public string? UserCC { get; set; }
        public bool IsActive { get; set; }
        public int? IdCatArea { get; set; }
    }

    public class UsrADLoggedDto : Users_AD_Dto {
        /// <summary>
        /// These start empty, but the token constructor replaces them with the deserialised claims,
        /// so a claim holding JSON null leaves them null.
        /// </summary>
        public List<CatPerfilDto> perfilesUsr { get; set; } = new List<CatPerfilDto>();
        public List<TiendasAD_Dto> tiendasUsr { get; set; } = new List<TiendasAD_Dto>();
        public CatAreaDto Area { get; set; }
        public bool SGMM { get; set; }
        public bool SV { get; set; }
        public DateTime SessionExpDateTime { get; set; }
        public string Token { get; set; }

        public UsrADLoggedDto() { }

        /// <summary>
        /// Reads the claims Id, Username, UserNumber, UserMail, Name, UserCC, Profiles, Stores,
        /// exp, Area, SGMM and SV; Profiles, Stores and Area hold JSON text, and any absent claim
        /// makes the constructor throw.
        /// </summary>
        public UsrADLoggedDto(string _Token) {

            var authHeader                  = new JwtSecurityTokenHandler().ReadToken(_Token);
            var tokenS                      = authHeader as JwtSecurityToken;
            var claims                      = tokenS.Claims;

            var idC                         = claims.FirstOrDefault(o => o.Type == "Id");
            this.IdUsuario                  = System.Convert.ToInt32(idC.Value);
            
            var name                        = claims.FirstOrDefault(o => o.Type == "Username");
            this.UserNameAD                 = name.Value.ToString();

            //Agregado
            var uNumber                     = claims.FirstOrDefault(o => o.Type == "UserNumber");
            this.UserNumber                 = uNumber.Value.ToString();

            var mail                        = claims.FirstOrDefault(o => o.Type == "UserMail");
            this.UserMail                   = mail.Value.ToString();

            var dName                       = claims.FirstOrDefault(o => o.Type == "Name");
            this.UserDisplayName            = dName.Value.ToString();

            var cc                          = claims.FirstOrDefault(o => o.Type == "UserCC");
            this.UserCC                     = cc.Value.ToString();

            var perfiles                    = claims.FirstOrDefault(o => o.Type == "Profiles");
            this.perfilesUsr                = JsonConvert.DeserializeObject<List<CatPerfilDto>>(perfiles.Value);

            var tiendas                     = claims.FirstOrDefault(o => o.Type == "Stores");
            this.tiendasUsr                 = JsonConvert.DeserializeObject<List<TiendasAD_Dto>>(tiendas.Value);

            // exp is read here but converted only after the area and the flags are set.
            var exp                         = claims.First(c => c.Type == "exp").Value;

            var area                        = claims.FirstOrDefault(o => o.Type == "Area");
            this.Area                       = JsonConvert.DeserializeObject<CatAreaDto>(area.Value);

            // IdCatArea is copied from the deserialised Area, so the Area claim must hold a JSON
            // object, not null.
            this.IdCatArea                  = Area.IdCatArea;

            var sgmm                        = claims.First(c => c.Type == "SGMM").Value;
            // SGMM and SV use First, so a missing claim throws InvalidOperationException rather
            // than a NullReferenceException.
            this.SGMM                       = System.Convert.ToBoolean(sgmm);

            var sv                          = claims.First(c => c.Type == "SV").Value;
            this.SV                         = System.Convert.ToBoolean(sv);

            DateTime sessionDateTimeUTC     = System.DateTimeOffset.FromUnixTimeSeconds(long.Parse(exp)).DateTime;
            TimeZoneInfo zonaHoraria        = TimeZoneInfo.Local;
            this.SessionExpDateTime         = TimeZoneInfo.ConvertTimeFromUtc(sessionDateTimeUTC, zonaHoraria);
            
            this.Token = _Token;
        } //fin UsrADLoggedDto

    }

    public class UsuariosSolrozoFromFileDto {
        public string? Nombre { get; set; }
        public string? Puesto { get; set; }
        public string? Oficina { get; set; }
        public string? Departamento { get; set; }
        public string? Area { get; set; }
        public string? Empleado { get; set; }
        public string? Correo { get; set; }

    }
}
