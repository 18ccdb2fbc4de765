/*
 * Checks the contracts on an in-memory bus and with System.Text.Json: published events arrive at
 * addresses named for their entities, route constants and request defaults hold, the stored-file
 * DTO round-trips with a numeric status, and a usage event missing required members is refused.
 */
using System.Text.Json;
using DrkbWikiFileSaver.Contracts.Files;
using MassTransit;
using Xunit;

namespace DrkbWikiFileSaver.Contracts.Tests;

public class ContractsTests
{
    [Fact]
    public async Task EventsUseTheirEntityNames()
    {
        // Each source captures the first context of its type, so the test can inspect the
        // delivered message and its destination address.
        var saved = new TaskCompletionSource<ConsumeContext<FileSavedEvent>>();
        var usage = new TaskCompletionSource<ConsumeContext<FilesUsageChangedEvent>>();
        var bus = Bus.Factory.CreateUsingInMemory(cfg => cfg.ReceiveEndpoint("files", e =>
        {
            e.Handler<FileSavedEvent>(c => Task.FromResult(saved.TrySetResult(c)));
            e.Handler<FilesUsageChangedEvent>(c => Task.FromResult(usage.TrySetResult(c)));
        }));
        await bus.StartAsync();
        var id = Guid.NewGuid();
        await bus.Publish(new FileSavedEvent());
        await bus.Publish(new FilesUsageChangedEvent { ClaimedFileIds = [id], ReleasedFileIds = [], OccurredAt = DateTime.UtcNow });
        // WaitAsync throws TimeoutException after ten seconds, so a message that never arrives
        // fails the test instead of hanging it.
        var wait = TimeSpan.FromSeconds(10);
        var s = await saved.Task.WaitAsync(wait);
        var u = await usage.Task.WaitAsync(wait);
        await bus.StopAsync();
        // The published address differs from the type name, which shows the entity name is set
        // explicitly.
        Assert.Equal("loopback://localhost/file.created.v1", s.DestinationAddress?.ToString());
        Assert.Equal([id], u.Message.ClaimedFileIds);
        Assert.Equal("loopback://localhost/file-saver.files-usage-changed.v1", u.DestinationAddress?.ToString());
    }

    [Fact]
    public void RoutesAndRequestDefaults()
    {
        Assert.Equal("internal/files/batch", FileSaverInternalRoutes.FilesBatch);
        // A body without IncludeUrls still yields true, so that default comes from the type
        // itself.
        Assert.True(JsonSerializer.Deserialize<GetFilesRequest>("""{"FileIds":[]}""")!.IncludeUrls);
    }

    [Fact]
    public void StoredFileRoundTripsWithStatusAsInteger()
    {
        var dto = new StoredFileDto(Guid.NewGuid(), StoredFileStatusDto.Released, Guid.NewGuid(), "a.txt", "text/plain", 3, "u", null);
        var json = JsonSerializer.Serialize(dto);
        // Released is expected as the integer 3, not as its name.
        Assert.Contains("\"Status\":3", json);
        Assert.Equal(dto, JsonSerializer.Deserialize<StoredFileDto>(json));
        Assert.Equal(["Pending", "Uploaded", "Claimed", "Released"], Enum.GetNames<StoredFileStatusDto>().Take(4));
    }

    [Fact]
    public void UsageEventMissingRequiredMemberIsRefused() =>
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<FilesUsageChangedEvent>("""{"ClaimedFileIds":[]}"""));
}
