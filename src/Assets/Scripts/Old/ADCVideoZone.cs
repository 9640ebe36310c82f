/// <summary>
/// Plain holder pairing a zone identifier with its type; both fields stay publicly writable.
/// </summary>
public class ADCVideoZone
{
    public ADCVideoZoneType zoneType; //!< Public zone type. This property is set on instance creation.

    public string zoneId = string.Empty; //!< Public zone identifier. This property is set on instance creation.

    //! ADCVideoZone constructor
    /*!
		\param newZoneId New zone identifier.
		\param newVideoZoneType New zone type.
    */
    public ADCVideoZone(string newZoneId, ADCVideoZoneType newVideoZoneType)
    {
        // Stored unchecked, so a null argument leaves zoneId null.
        this.zoneId = newZoneId;
        this.zoneType = newVideoZoneType;

    }
}
