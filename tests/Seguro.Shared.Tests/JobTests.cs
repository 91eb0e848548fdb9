/*
 * Tests for the shared DTOs and the ResponseAPI envelope. The document-detail DTO reads a "value"
 * object from a JSON string. The two session DTOs read claims from tokens built by Token.
 * ResponseAPI keeps the outcome of the last ToExito or ToError call. A reflection sweep serializes
 * every public DTO inside ResponseAPI and checks that it reads back unchanged. Exp is the one
 * expiry shared by every token, so the expiry assertions can compare against it.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Newtonsoft.Json;
using Seguro.Shared.Dto;
using Seguro.Shared.Tools;
using Xunit;

namespace Seguro.Shared.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Fixed in UTC. The assertions compare against Exp.ToLocalTime(), so the DTOs are expected
        /// to report expiry in local time. It has no fractional seconds, so it survives the
        /// whole-second exp claim exactly.
        /// </summary>
        static readonly DateTime Exp = new DateTime(2031, 5, 4, 3, 2, 1, DateTimeKind.Utc);

        /// <summary>
        /// Each tuple becomes a string-valued claim. No signing credentials are given, so the token
        /// is unsigned and only its payload matters to the DTOs.
        /// </summary>
        static string Token(params (string Type, string Value)[] claims) =>
            new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
                claims: claims.Select(c => new Claim(c.Type, c.Value)), expires: Exp));

        /// <summary>
        /// The four fixed fields are always present. The campos text is spliced inside the value
        /// object before its closing brace, so it must begin with a comma or the JSON is malformed.
        /// </summary>
        static string Documento(string campos) =>
            "{\"value\": {\"idDocumentoSiniestroDetalle\": 41, \"idDocumentoSiniestro\": 7, " +
            "\"fechaSolicitud\": \"2024-03-01T10:00:00\", \"fechaLimite\": \"2024-03-11T10:00:00\"" + campos + "}}";

        [Fact]
        public void DocumentoDetalle_ReadsValueObject()
        {
            var dto = new DocumentoSiniestroDetalleDto(Documento(
                ", \"fechaCarga\": \"2024-03-05T09:30:00\", \"cargado\": true, \"fechaRevision\": \"2024-03-06T12:00:00\"," +
                " \"aprobado\": false, \"observacionArea\": \"ilegible\", \"observacionSeguro\": \"reenviar\", \"nombreDocumento\": \"factura.pdf\""));

            Assert.Equal(41, dto.IdDocumentoSiniestroDetalle);
            Assert.Equal(7, dto.IdDocumentoSiniestro);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 0), dto.FechaSolicitud);
            Assert.Equal(new DateTime(2024, 3, 11, 10, 0, 0), dto.FechaLimite);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 30, 0), dto.FechaCarga);
            Assert.Equal(new DateTime(2024, 3, 6, 12, 0, 0), dto.FechaRevision);
            Assert.True(dto.Cargado);
            Assert.False(dto.Aprobado);
            Assert.Equal("ilegible", dto.ObservacionArea);
            Assert.Equal("reenviar", dto.ObservacionSeguro);
            Assert.Equal("factura.pdf", dto.NombreDocumento);
        }

        [Fact]
        public void DocumentoDetalle_OptionalDatesStayNull_RequiredFieldThrows()
        {
            // Leaving fechaCarga and fechaRevision out leaves both properties null rather than
            // defaulting them to a date.
            var dto = new DocumentoSiniestroDetalleDto(Documento(", \"cargado\": false, \"aprobado\": false"));
            Assert.Null(dto.FechaCarga);
            Assert.Null(dto.FechaRevision);

            // This input has no "cargado" but keeps "aprobado". The constructor must fail on a
            // missing cargado, so that field is required.
            Assert.ThrowsAny<Exception>(() => new DocumentoSiniestroDetalleDto(Documento(", \"aprobado\": true")));
        }

        [Fact]
        public void UsrLogged_ReadsSessionClaims()
        {
            // Claim names differ from property names: Username maps to Mail and isCompleted to
            // _usrInfoComplete. The text "True" must parse as a bool.
            var token = Token(("Id", "12"), ("IdPerfil", "3"), ("IdTienda", "405"), ("Name", "Ana Ruiz"),
                ("Username", "aruiz@seguro.mx"), ("isCompleted", "True"));

            var usr = new UsrLoggedDto(token);

            Assert.Equal(12, usr.Id);
            Assert.Equal(3, usr.IdPerfil);
            Assert.Equal(405, usr.IdTienda);
            Assert.Equal("Ana Ruiz", usr.Name);
            Assert.Equal("aruiz@seguro.mx", usr.Mail);
            Assert.True(usr._usrInfoComplete);
            // Expiry is read from the token's exp claim, not from any claim value, and is
            // converted to local time.
            Assert.Equal(Exp.ToLocalTime(), usr.SessionExpDateTime);
            Assert.Equal(token, usr.Token);
        }

        [Fact]
        public void UsrLogged_NonNumericStoreGivesZero_NonJwtThrows()
        {
            // The numeric claims are valid here, so the IdTienda text alone decides the outcome.
            var usr = new UsrLoggedDto(Token(("Id", "1"), ("IdPerfil", "2"), ("IdTienda", "sin tienda"),
                ("Name", "N"), ("Username", "u"), ("isCompleted", "false")));
            // A non-numeric store claim yields 0 instead of an exception.
            Assert.Equal(0, usr.IdTienda);

            // Text that is not a JWT must make the constructor throw.
            Assert.ThrowsAny<Exception>(() => new UsrLoggedDto("esto no es un token"));
        }

        /// <summary>
        /// The Profiles, Stores and Area claims carry JSON text that the DTO deserializes into
        /// objects. SGMM "true" and SV "False" mean bool parsing must ignore case. Only the
        /// profiles text varies between callers.
        /// </summary>
        static string TokenAD(string perfiles) => Token(("Id", "77"), ("Username", "jlopez"), ("UserNumber", "E-1002"),
            ("UserMail", "jlopez@seguro.mx"), ("Name", "Juan Lopez"), ("UserCC", "CC-310"), ("Profiles", perfiles),
            ("Stores", "[{\"IdTiendaAD\": 5, \"StoreNumber\": \"0105\", \"StoreDisplayName\": \"Centro\", \"StoreMail\": \"t5@seguro.mx\"}]"),
            ("Area", "{\"IdCatArea\": 9, \"Area\": \"Siniestros\", \"IsActive\": true}"), ("SGMM", "true"), ("SV", "False"));

        [Fact]
        public void UsrADLogged_ReadsDirectoryClaims()
        {
            var token = TokenAD("[{\"IdCatPerfil\": 2, \"Descripcion\": \"Ajustador\"}]");

            var usr = new UsrADLoggedDto(token);

            Assert.Equal(77, usr.IdUsuario);
            Assert.Equal("jlopez", usr.UserNameAD);
            Assert.Equal("E-1002", usr.UserNumber);
            Assert.Equal("jlopez@seguro.mx", usr.UserMail);
            Assert.Equal("Juan Lopez", usr.UserDisplayName);
            Assert.Equal("CC-310", usr.UserCC);
            Assert.Equal("Ajustador", Assert.Single(usr.perfilesUsr).Descripcion);
            var tienda = Assert.Single(usr.tiendasUsr);
            Assert.Equal(5, tienda.IdTiendaAD);
            Assert.Equal("Centro", tienda.StoreDisplayName);
            Assert.Equal("Siniestros", usr.Area.Area);
            // IdCatArea is expected to match the id inside the Area object, 9.
            Assert.Equal(9, usr.IdCatArea);
            Assert.True(usr.SGMM);
            Assert.False(usr.SV);
            Assert.Equal(Exp.ToLocalTime(), usr.SessionExpDateTime);
            Assert.Equal(token, usr.Token);
        }

        [Fact]
        public void UsrADLogged_NullProfilesClaimLeavesListNull()
        {
            // The literal JSON null gives a null list, not an empty one, so callers must check for
            // null.
            Assert.Null(new UsrADLoggedDto(TokenAD("null")).perfilesUsr);
        }

        [Fact]
        public void ResponseAPI_StartsSuccessful_ToExitoSetsDataAndMessage()
        {
            var respuesta = new ResponseAPI<int>();
            // A fresh envelope counts as successful with an empty message before any call.
            Assert.True(respuesta.Success);
            Assert.Equal(string.Empty, respuesta.Message);

            respuesta.ToError("antes");
            // ToExito after ToError sets Success back to true, so only the last call decides the
            // state.
            respuesta.ToExito(15, "listo");

            Assert.True(respuesta.Success);
            Assert.Equal(15, respuesta.Data);
            Assert.Equal("listo", respuesta.Message);
        }

        [Fact]
        public void ResponseAPI_ToErrorVariants()
        {
            var respuesta = new ResponseAPI<string>();
            respuesta.ToExito("dato", "ok");
            respuesta.ToError("fallo");
            Assert.False(respuesta.Success);
            // ToError leaves Data from the earlier success in place.
            Assert.Equal("dato", respuesta.Data);
            Assert.Equal("fallo", respuesta.Message);

            var error = new InvalidOperationException("sin conexión");
            respuesta.ToError(error);
            // The exception overload appends the exception's ToString() to the existing message
            // instead of replacing it.
            Assert.Equal("fallo" + error, respuesta.Message);

            var nula = new ResponseAPI<string>();
            // A null exception does not throw. It marks failure and sets the fixed message
            // "Revisión".
            nula.ToError((Exception)null!);
            Assert.False(nula.Success);
            Assert.Equal("Revisión", nula.Message);
        }

        [Fact]
        public void WeatherForecast_TemperatureF()
        {
            // 20 °C is expected to give 67, while the exact conversion gives 68. A change to the
            // property's arithmetic must keep this result.
            Assert.Equal(67, new WeatherForecast { TemperatureC = 20 }.TemperatureF);
        }

        [Fact]
        public void Dto_InheritedShapeRoundTripsInsideResponse()
        {
            var respuesta = new ResponseAPI<SeguimientoProcedenteDto>();
            respuesta.ToExito(new SeguimientoProcedenteDto { IdProcedente = 4, Folio = "SIN-2024-004",
                MontoReclamado = 1250.75m, FechaPago = new DateTime(2024, 6, 30), DescripcionLarga = "Robo",
                CatRamoSiniestroDescripcion = "Daños", CatEstatusProcedenteDescripcion = "Pagado" }, "ok");

            // A full serialize and deserialize trip; the decimal amount and the date must come
            // back unchanged.
            var leida = JsonConvert.DeserializeObject<ResponseAPI<SeguimientoProcedenteDto>>(JsonConvert.SerializeObject(respuesta))!;

            Assert.True(leida.Success);
            Assert.Equal("ok", leida.Message);
            Assert.Equal(4, leida.Data!.IdProcedente);
            Assert.Equal("SIN-2024-004", leida.Data.Folio);
            Assert.Equal(1250.75m, leida.Data.MontoReclamado);
            Assert.Equal(new DateTime(2024, 6, 30), leida.Data.FechaPago);
            Assert.Equal("Robo", leida.Data.DescripcionLarga);
            Assert.Equal("Pagado", leida.Data.CatEstatusProcedenteDescripcion);
        }

        [Fact]
        public void Dto_EveryShapeRoundTripsInsideResponse()
        {
            // The sweep takes every public class whose namespace starts with Seguro.Shared.Dto in
            // the assembly that holds ProcedenteDto, sub-namespaces included.
            var dtos = typeof(ProcedenteDto).Assembly.GetTypes()
                .Where(t => t.IsClass && t.IsPublic && t.Namespace!.StartsWith("Seguro.Shared.Dto")).ToList();
            // Checks that the sweep really reaches a nested namespace, so an empty or narrowed
            // filter cannot pass unnoticed.
            Assert.Contains(typeof(Dto.FormatoAjustes.FormatoAjusteExcelDto), dtos);

            foreach (var tipo in dtos)
            {
                var envoltura = typeof(ResponseAPI<>).MakeGenericType(tipo);
                // Activator.CreateInstance needs a parameterless constructor on each swept type
                // and on the closed envelope.
                var respuesta = Activator.CreateInstance(envoltura)!;
                envoltura.GetProperty("Data")!.SetValue(respuesta, Activator.CreateInstance(tipo));
                string json = JsonConvert.SerializeObject(respuesta);

                // The default-valued instance must serialize to identical JSON after a round trip,
                // so any property that does not read back equal fails here.
                Assert.Equal(json, JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json, envoltura)));
            }
        }
    }
}
