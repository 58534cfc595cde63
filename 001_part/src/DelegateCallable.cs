/*
 * Wraps a delegate as an ICallable; Call passes its argument array to DynamicInvoke.
 */
using System;
using Boo.Lang;

public class DelegateCallable : ICallable
{
	private readonly Delegate _body;
	
	public DelegateCallable(Delegate body)
	{
		_body = body;
	}
	
	public object Call(object[] args)
	{
		return _body.DynamicInvoke(args);
	}
}
