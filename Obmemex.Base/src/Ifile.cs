/*
 * Contract exposing a settable file name and path as separate strings.
 */
namespace Obmemex.Base
{
    public interface IFile
    {
        string NameFile { get; set; }
        string Path { get; set; }

	}
}
