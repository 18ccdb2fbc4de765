/*
 * Request record for a list of file ids; IncludeUrls defaults to true when omitted.
 */
namespace DrkbWikiFileSaver.Contracts.Files;

public record GetFilesRequest(List<Guid> FileIds, bool IncludeUrls = true);
