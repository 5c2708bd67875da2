using System;
using NORLETEC.MISMOTranslator.Components.Adaptors.Extensions;
using NORLETEC.XmlMap.ComInterfaces;
namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
/// <summary>
/// This class provides the means of delivering a result code that represents
/// the result of an operation on a Report object.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.Guid("2AD8A64D-6E93-4a1c-BDDC-B3B6A00CEA15")]
public class AdaptorResult : IAdaptorResult
{
    private string _description;

    /// <summary>
    /// Constructs a AdaptorResult object with a success result code
    /// </summary>
    public AdaptorResult()
        : this(AdaptorErrorCode.Success)
    {

    }

    /// <summary>
    /// Constructs a AdaptorResult object with the supplied result code
    /// </summary>
    /// <param name="result"></param>
    public AdaptorResult(AdaptorErrorCode result)
        : this(result, result.ToString())
    {

    }

    /// <summary>
    /// Constructs a AdaptorResult object with the supplied result code and description
    /// </summary>
    /// <param name="result"></param>
    /// <param name="description"></param>
    public AdaptorResult(AdaptorErrorCode result, string description)
    {
        // All constructors go through Update, so ResultCode and the description are set in one
        // place.
        Update(result, description);
    }

    #region IAdaptorResult Members


    /// <summary>
    /// Retrieve the description of the returned result.
    /// </summary>
    public string Description
    {
        get
        {
            return GetDescription();
        }
        set
        {
            _description = value;
        }
    }

    /// <summary>
    /// Get or set the ErrorCode
    /// </summary>
    public AdaptorErrorCode ResultCode { get; set; }

    /// <summary>
    /// Returns true if the result code represents a success
    /// </summary>
    public bool Succeeded
    {
        get
        {
            return (ResultCode == AdaptorErrorCode.Success);
        }
    }

    /// <summary>
    /// Returns true if the result code represents a failed operation
    /// </summary>
    public bool Failed
    {
        get
        {
            return (!Succeeded);
        }
    }

    /// <summary>
    /// Returns true if the results match
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool Matches(IAdaptorResult other)
    {
        return (other.ResultCode == ResultCode);
    }

    /// <summary>
    /// Resets object to Success result code
    /// </summary>
    public void Reset()
    {
        // The description stored is the name of ErrorCode.Success, so Description reads as the
        // Success description followed by that name.
        Update(AdaptorErrorCode.Success, ErrorCode.Success.ToString());
    }

    /// <summary>
    /// Updates the object to the supplied values
    /// </summary>
    /// <param name="result"></param>
    /// <param name="description"></param>
    public void Update(AdaptorErrorCode result, string description)
    {
        ResultCode = result;
        Description = description;
    }

    #endregion

    /// <summary>
    /// Checks the current description field.If it is empty then it retieves the description
    /// from the description attribute.
    /// </summary>
    /// <returns></returns>
    private string GetDescription()
    {
        // Without a stored description only the enum's description is returned; otherwise it is
        // prefixed, as in "Success: details".
        if (string.IsNullOrEmpty(_description))
        {
            return this.ResultCode.GetDescription();
        }
        return string.Format("{0}: {1}", this.ResultCode.GetDescription(), this._description);
    }
}

}
