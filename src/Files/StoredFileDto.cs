namespace DrkbWikiFileSaver.Contracts.Files;

/// <summary>
/// Represents the DTO for the Stored File entity.
/// </summary>
/// <param name="Id">File identifier</param>
/// <param name="Status">Status Identifier</param>
/// <param name="UploadedBy">Identifier of the uploader</param>
/// <param name="OriginalName">File name that was used during upload request</param>
/// <param name="ContentType">File's content type</param>
/// <param name="Size">File Size</param>
/// <param name="Url">Url to download the file</param>
/// <param name="UrlExpiresAt">DateTime for which the file url is expired</param>
public record StoredFileDto(
    Guid Id,
    StoredFileStatusDto Status,
    Guid UploadedBy,
    string OriginalName,
    string ContentType,
    long Size,
    string Url,
    DateTime? UrlExpiresAt
);
