namespace De.Lantavo.Common
{
	/// <summary> General process status values. </summary>
    public enum LantavoGeneralProcessStatus
    {
		/// <summary> Process not started or could not identified. </summary>
        None,	
		/// <summary> Process still in progress.</summary>
		InProgress,
		/// <summary> Process is done. </summary>
		Done,   
		/// <summary> Error occurred. </summary>
		Error,	
    }
}
