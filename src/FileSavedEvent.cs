using MassTransit;

namespace DrkbWikiFileSaver.Contracts;

/// <summary>
/// MassTransit publishes under this entity name, so renaming it breaks existing subscribers.
/// </summary>
[EntityName("file.created.v1")]
public record FileSavedEvent
{
    public string? Message { get; set; }  // Just to make the message not empty
}
