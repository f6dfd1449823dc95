/*
 * MD5's four initial state words, loaded before the first block is hashed.
 */
namespace MD5 {
	public enum MD5InitializerConstant : uint {
		A = 0x67452301,
		B = 0xEFCDAB89,
		C = 0x98BADCFE,
		D = 0x10325476
	}
}
