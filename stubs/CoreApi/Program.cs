// Stand-in for the back-office service ("CoreApi"): serves the library's routes on the address
// given with --urls, e.g. dotnet run --project stubs/CoreApi -- --urls http://127.0.0.1:5080
// It runs until it is interrupted or terminated.
using System.Runtime.InteropServices;

var url = args.SkipWhile(arg => arg != "--urls").Skip(1).FirstOrDefault() ?? "http://127.0.0.1:5080";
Console.WriteLine($"CoreApi stand-in listening on {await CoreApi.CoreApiStub.StartAsync(url)}");
var stopped = new TaskCompletionSource();
using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, _ => stopped.TrySetResult());
using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, _ => stopped.TrySetResult());
await stopped.Task;
