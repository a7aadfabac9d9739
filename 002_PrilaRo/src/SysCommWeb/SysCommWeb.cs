// The namespace SysCommWeb: Models2's files import it, and use none of its types yet.
namespace SysCommWeb
{
}
