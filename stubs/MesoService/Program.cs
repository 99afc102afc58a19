// Stand-in for the app's service: keeps push registrations, answering each with addresses made
// from the request, removes them, and records crash reports. It logs each call on its console.
// Start it on this machine only, for example: dotnet run -- --urls http://127.0.0.1:5057
using System;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

var registrations = new ConcurrentDictionary<string, PushResponse>();
var exceptions = new ConcurrentQueue<CrashReport>();

void Log(string call) => Console.WriteLine($"service: {call}");

app.MapPost("/api/push/register", (PushRequest request) =>
{
    if (string.IsNullOrEmpty(request.Token) || string.IsNullOrEmpty(request.AppIdentifier))
        return Results.BadRequest();
    var response = new PushResponse(
        $"push://{request.OsType}/{request.AppIdentifier}/{request.Token}",
        $"push://{request.AppIdentifier}/subscriptions/{request.Token}");
    registrations[response.EndpointAddress] = response;
    Log($"registered {request.OsType} token {request.Token} of {request.AppIdentifier} at {response.EndpointAddress}");
    return Results.Ok(response);
});

app.MapPost("/api/push/unregister", (PushResponse pushData) =>
{
    if (pushData.EndpointAddress == null || !registrations.TryRemove(pushData.EndpointAddress, out _))
    {
        Log($"unregister refused: {pushData.EndpointAddress} is not registered");
        return Results.NotFound();
    }
    Log($"unregistered {pushData.EndpointAddress}");
    return Results.Ok();
});

app.MapGet("/api/push", () => registrations.Values);

app.MapPost("/api/exceptions", (CrashReport exception) =>
{
    exceptions.Enqueue(exception);
    Log($"exception from {exception.Application} on {exception.OsType}: {exception.ExceptionMessage}");
    return Results.Ok();
});

app.MapGet("/api/exceptions", () => exceptions);

app.Run();

record PushRequest(string AppIdentifier, string Token, string OsType);

record PushResponse(string EndpointAddress, string SubscriptionAddress);

record CrashReport(string MerchantId, string OsVersion, string OsType, string Application, string ExceptionMessage, string StackTrace);
