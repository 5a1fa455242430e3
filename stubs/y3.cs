// Stand-in for the namespace y3, which login_cod imports and calls nothing from: declared, empty.
namespace y3
{
}
