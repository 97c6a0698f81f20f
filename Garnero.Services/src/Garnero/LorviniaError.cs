/*
 * Lists error codes. Some are tagged by attributes with a message, and Error2 also with an
 * exception type.
 */
using System;

namespace Garnero {
	public enum LorviniaError {
		[LorviniaErrorMessage("Invalid entity id")]
		InvalidId,
		[LorviniaErrorMessage("test error"),LorviniaExceptionType(typeof(System.Exception))]
		Error2,
		Error3,
		[LorviniaErrorMessage("test error to print")]
		TestError
	}
}
