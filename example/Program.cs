/*
 * Publishes one usage-changed event through an in-memory bus and prints the address it arrived at
 * with its claimed file id.
 */
#:package MassTransit@8.5.12
#:project ../src/DrkbWikiFileSaver.Contracts.csproj
#:property PublishAot=false
using DrkbWikiFileSaver.Contracts.Files;
using MassTransit;

var received = new TaskCompletionSource<string>();
var bus = Bus.Factory.CreateUsingInMemory(cfg => cfg.ReceiveEndpoint("example", e =>
    e.Handler<FilesUsageChangedEvent>(c => Task.FromResult(received.TrySetResult(
        $"{c.DestinationAddress}: claimed {c.Message.ClaimedFileIds[0]}")))));
await bus.StartAsync();
await bus.Publish(new FilesUsageChangedEvent { ClaimedFileIds = [Guid.NewGuid()], ReleasedFileIds = [], OccurredAt = DateTime.UtcNow });
// Waits until the handler completes the source; TrySetResult lets any later delivery pass without
// throwing.
Console.WriteLine(await received.Task);
await bus.StopAsync();
