using Newtonsoft.Json;
using Seguro.Shared.Dto;
using Seguro.Shared.Tools;

// Reads a session token file and a document detail file, rebuilds both shapes and prints each
// inside the API envelope, as a client of the back end would.
if (args.Length < 2)
{
    Console.Error.WriteLine("uso: Seguro.Shared.Example <archivo token JWT> <archivo JSON de documento>");
    return 2;
}

Console.WriteLine(Envolver(() => new UsrADLoggedDto(File.ReadAllText(args[0]).Trim())));
Console.WriteLine(Envolver(() => new DocumentoSiniestroDetalleDto(File.ReadAllText(args[1]))));
return 0;

static string Envolver<T>(Func<T> construir)
{
    var respuesta = new ResponseAPI<T>();
    try
    {
        respuesta.ToExito(construir(), "ok");
    }
    catch (Exception e)
    {
        respuesta.ToError(e.Message);
    }
    return JsonConvert.SerializeObject(respuesta, Formatting.Indented);
}
