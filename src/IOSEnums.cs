/// <summary>
/// Enums for picker modes, dialog answers, gallery image format, store transaction errors and
/// purchase states.
/// </summary>
public enum IOSDateTimePickerMode {
	/// <summary>
	/// Numbering starts at 1, leaving 0 with no member.
	/// </summary>
	Time = 1,
	Date = 2,
	DateAndTime = 3,
	CountdownTimer = 4
}

public enum IOSDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4
}

public enum IOSGalleryLoadImageFormat {
	PNG = 0,
	JPEG = 1
}

public enum IOSTransactionErrorCode {
	SKErrorUnknown = 0,
	SKErrorClientInvalid = 1,
	SKErrorPaymentCancelled = 2,
	SKErrorPaymentInvalid = 3,
	SKErrorPaymentNotAllowed = 4,
	SKErrorStoreProductNotAvailable = 5,
	SKErrorPaymentNoPurchasesToRestore = 6,
	SKErrorPaymentServiceNotInitialized = 7,
	/// <summary>
	/// SKErrorNone is 8, not 0, so a default value means SKErrorUnknown.
	/// </summary>
	SKErrorNone = 8
}

public enum InAppPurchaseState {
	Purchased = 0,
	Failed = 1,
	Deferred = 2,
	Restored = 3
}
