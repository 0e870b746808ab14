// Stand-in for the e-Despatch integration web service, which can't be had here: it serves the
// client's own IIntegrationService contract at /IntegrationService.svc. Settings (ASP.NET
// configuration, e.g. --UserName X --Password Y --DataFolder DIR): the accepted user name and
// password, and the folder of customers.csv and received documents read at start.
using Global.Test.EDespatch.ConsoleTestIntegrationService.IntegrationServiceRef;
using IntegrationServiceStandIn;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<IIntegrationService, IntegrationServiceStub>();
var app = builder.Build();
// The stand-in keeps its state in plain collections, so it serves one request at a time.
var oneAtATime = new SemaphoreSlim(1);
app.Use(async (context, next) =>
{
    await oneAtATime.WaitAsync();
    try
    {
        await next(context);
    }
    finally
    {
        oneAtATime.Release();
    }
});
((IEndpointRouteBuilder)app).UseSoapEndpoint<IIntegrationService>("/IntegrationService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
app.Run();
