namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Prompt numbers are set explicitly and 3 is left out, so a new prompt must not reuse an
	/// existing number.
	/// </summary>
	public enum enumLEDSound
    {
		Welcome = 1,
		Byebye = 2,
		CardOverDate = 4,
		CardHasBeenIn = 5,
		CardHasBeenOut = 6,
		PleaseGoToCharge = 7,
		ReadCardAtTheRgithPlace = 8,
		OverTimePleaseGoToCharge = 9,
		SystemForbiddenReadCard = 10,
		CardReadAgain = 11,
		ParkFull = 12,
		SoundCallAdmin = 13,
		SoundProcessing = 14,
		SoundParkFull = 15,
		SoundCarNOError = 16,
		SoundAcceptanceInspection = 17,
		SoundIllegalPeriod = 18,
		SoundInRecordError = 19,
		SoundInRecordNull = 20,
		SoundCarNOPermission = 21,
		SoundCarNOForbidden = 22,
		SoundWhiteCarOut = 23,
		SoundWhiteCarIn = 24,
		SoundTempCarForbidden = 25,
		SoundWaiting = 26
    }
}
