// Stand-in for Boo's Boo.Lang.ICallable: a value that can be called with an argument array.
namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}
