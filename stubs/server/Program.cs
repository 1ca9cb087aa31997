// Working replacement of the app's SOAP web service "demon": SoapCore serves it at /demon.asmx on this machine,
// over a SQLite database made anew from seed.sql at each start.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<demon>();
WebApplication app = builder.Build();
demon.Kur();
((IApplicationBuilder)app).UseSoapEndpoint<demon>("/demon.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run("http://127.0.0.1:5080");
