/*
 * Turns an optional customer encryption key parameter into an SseCustomerKey: null stays null, and
 * any length other than 32 bytes throws.
 */
using System;
using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	internal class SseValidationHelper
	{
		public static SseCustomerKey ValidateSseKeyParameter(byte[] sseKey)
		{
			if (sseKey == null)
				return null;

			if (sseKey.Length != 32)
				throw new Exception("The SSE customer-provided key must be a 256-bit key.");

			// The key wraps a copy, so later changes to the caller's array do not reach it.
			byte[] keyCopy = new byte[sseKey.Length];
			Array.Copy(sseKey, keyCopy, sseKey.Length);

			return new SseCustomerKey(keyCopy);
		}
	}
}
