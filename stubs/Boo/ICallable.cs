// Stand-in for Boo's Boo.Lang.ICallable: something that can be called with an argument array.
namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}
