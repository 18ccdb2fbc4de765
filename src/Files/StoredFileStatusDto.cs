/*
 * File status enum: Pending is 0 and Released is 3, so reordering members changes their numeric
 * values.
 */
namespace DrkbWikiFileSaver.Contracts.Files;

public enum StoredFileStatusDto
{
    Pending,
    Uploaded,
    Claimed,
    Released,
}
