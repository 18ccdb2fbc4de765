/*
 * Route path constants; FilesBatch joins Files and FilesBatchAction into "internal/files/batch".
 */
namespace DrkbWikiFileSaver.Contracts;

public static class FileSaverInternalRoutes
{
    public const string Files = "internal/files";
    
    public const string FilesBatchAction = "batch";
    
    public const string FilesBatch = $"{Files}/{FilesBatchAction}";
}
