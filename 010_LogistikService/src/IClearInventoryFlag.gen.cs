/*
 * Three request/response pairs for inventory operations: each request carries an integer FlagMode
 * on top of GenericRequest, and each response adds nothing to GenericResponse.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
public class ClearInventoryFlagRequest : GenericRequest
{
    public int FlagMode { get; set; }
}


public class ClearInventoryFlagResponse : GenericResponse
{

}


public class SetInventoryToZeroRequest : GenericRequest
{
    public int FlagMode { get; set; }
}


public class SetInventoryToZeroResponse : GenericResponse
{

}


public class SetInventoryDateRequest : GenericRequest
{
    public int FlagMode { get; set; }
	/// <summary>
	/// Only SetInventoryDateRequest carries a date, and because it is a non-nullable DateTime an
	/// unset value is DateTime.MinValue rather than null.
	/// </summary>
	public DateTime Date { get; set; }
}


public class SetInventoryDateResponse : GenericResponse
{

}

}
