/*
 * This is the library's exception hierarchy. dorleviaException derives from Exception, and each
 * failure kind is a subclass with only a parameterless constructor and no message or data of its
 * own. Callers therefore tell errors apart by type alone, and one invalid-argument subtype lets
 * broader handlers catch it too.
 */
using System;

namespace dorlevia {
/// <summary>
/// Every exception type here derives from this class, so a single catch on it handles all of them.
/// </summary>
public class dorleviaException : Exception
{
    // constructor
    public dorleviaException()
        : base()
    {
    }
}

public class dorleviaEIndexOutOfBounds : dorleviaException
{
	// constructor
	public dorleviaEIndexOutOfBounds()
		: base()
	{
	}
} // dorleviaEIndexOutOfBounds

/// <summary>
/// The radio and service wrappers throw this from Assign when the argument passed in is null.
/// </summary>
public class dorleviaEInvalidArgument : dorleviaException
{
	// constructor
	public dorleviaEInvalidArgument()
		: base()
	{
	}
} // dorleviaEInvalidArgument

public class dorleviaEInvalidAddress : dorleviaException
{
	// constructor
	public dorleviaEInvalidAddress()
		: base()
	{
	}
} // dorleviaEInvalidAddress

public class dorleviaEConnectionActive : dorleviaException
{
	// constructor
	public dorleviaEConnectionActive()
		: base()
	{
	}
} // dorleviaEConnectionActive

public class dorleviaEAuthenticatorActive : dorleviaException
{
	// constructor
	public dorleviaEAuthenticatorActive()
		: base()
	{
	}
} // dorleviaEAuthenticatorActive

public class dorleviaEProximitySenderActive : dorleviaException
{
	// constructor
	public dorleviaEProximitySenderActive()
		: base()
	{
	}
} // dorleviaEProximitySenderActive

public class dorleviaEReadError : dorleviaException
{
	// constructor
	public dorleviaEReadError()
		: base()
	{
	}
} // dorleviaEReadError

public class dorleviaEWriteError : dorleviaException
{
	// constructor
	public dorleviaEWriteError()
		: base()
	{
	}
} // dorleviaEWriteError

public class dorleviaEOutOfSystemResources : dorleviaException
{
	// constructor
	public dorleviaEOutOfSystemResources()
		: base()
	{
	}
} // dorleviaEOutOfSystemResources

/// <summary>
/// Derives from dorleviaEInvalidArgument, so handlers for invalid arguments also catch it.
/// </summary>
public class dorleviaEInvalidTransport : dorleviaEInvalidArgument
{
	// constructor
	public dorleviaEInvalidTransport()
		: base()
	{
	}
} // dorleviaEInvalidTransport

/// <summary>
/// This derives from dorleviaException, not from the framework's OutOfMemoryException, so a catch
/// for the latter will not catch this one.
/// </summary>
public class dorleviaEOutOfMemory : dorleviaException
{
	public dorleviaEOutOfMemory()
		: base()
	{
	}
} // dorleviaEOutOfMemory
}
