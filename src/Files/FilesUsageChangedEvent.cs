/*
 * Message contract whose EntityName attribute fixes its MassTransit entity name, listing claimed
 * and released file ids with a timestamp.
 */
using MassTransit;

namespace DrkbWikiFileSaver.Contracts.Files;

[EntityName("file-saver.files-usage-changed.v1")]
public record FilesUsageChangedEvent
{
    public required List<Guid> ClaimedFileIds { get; init; }
    public required List<Guid> ReleasedFileIds { get; init; }
    public required DateTime OccurredAt { get; init; }
}
