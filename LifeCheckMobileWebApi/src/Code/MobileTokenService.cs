/*
 * Issues and checks HMAC-SHA256 signed JWT bearer tokens for mobile users. The issuer, audience,
 * key and lifetime are set once in the constructor or through FromConfiguration, and CreateToken
 * and TryValidateToken both use them, so a token only validates against a service built with the
 * same settings. CreateToken returns the encoded token with a fresh login id carried in the jti
 * claim. TryValidateToken turns a valid token back into a MobileTokenIdentity holding the user id,
 * the username, that login id and the expiry.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Security.Claims;
using System.Security.Cryptography;
using System.IdentityModel.Tokens.Jwt;
using System.Text;
using LifeCheckMobileWebApi.Controllers;
using Microsoft.IdentityModel.Tokens;

namespace LifeCheckMobileWebApi.Code
{
	public sealed class MobileTokenService
	{
		/// <summary>
		/// The same limit is used for the character pre-check and as the handler's byte limit, so
		/// oversized input is rejected without being decoded.
		/// </summary>
		private const int MaximumTokenLength = 8192;
		private readonly string _issuer;
		private readonly string _audience;
		private readonly SymmetricSecurityKey _key;
		private readonly TimeSpan _lifetime;

		public MobileTokenService(string issuer, string audience, string signingKeyBase64, TimeSpan lifetime)
		{
			if (string.IsNullOrWhiteSpace(issuer)) throw new ArgumentException("An issuer is required.", "issuer");
			if (string.IsNullOrWhiteSpace(audience)) throw new ArgumentException("An audience is required.", "audience");
			if (string.IsNullOrWhiteSpace(signingKeyBase64)) throw new ArgumentException("A signing key is required.", "signingKeyBase64");
			// Both bounds are inclusive, so 1 minute and 24 hours are allowed, while 0 minutes or
			// 1441 minutes throw.
			if (lifetime < TimeSpan.FromMinutes(1) || lifetime > TimeSpan.FromHours(24))
				throw new ArgumentOutOfRangeException("lifetime", "Token lifetime must be between 1 minute and 24 hours.");

			byte[] keyBytes = Convert.FromBase64String(signingKeyBase64);
			// The 32-byte minimum equals the 256-bit output size of HMAC-SHA256.
			if (keyBytes.Length < 32)
				throw new ArgumentException("The decoded signing key must contain at least 32 random bytes.", "signingKeyBase64");

			_issuer = issuer;
			_audience = audience;
			_key = new SymmetricSecurityKey(keyBytes);
			_lifetime = lifetime;
		}

		public static MobileTokenService FromConfiguration()
		{
			int lifetimeMinutes;
			// A missing or non-numeric lifetime fails here, while missing issuer, audience or key
			// settings fail in the constructor with ArgumentException.
			if (!int.TryParse(ConfigurationManager.AppSettings["JwtLifetimeMinutes"], NumberStyles.Integer, CultureInfo.InvariantCulture, out lifetimeMinutes))
				throw new ConfigurationErrorsException("JwtLifetimeMinutes must be an integer.");

			return new MobileTokenService(
				ConfigurationManager.AppSettings["JwtIssuer"],
				ConfigurationManager.AppSettings["JwtAudience"],
				ConfigurationManager.AppSettings["JwtSigningKeyBase64"],
				TimeSpan.FromMinutes(lifetimeMinutes));
		}

		public MobileAccessToken CreateToken(int userId, string username)
		{
			if (userId <= 0) throw new ArgumentOutOfRangeException("userId");
			if (string.IsNullOrWhiteSpace(username)) throw new ArgumentException("A username is required.", "username");

			DateTime nowUtc = DateTime.UtcNow;
			// JWT times are whole seconds, so the sub-second ticks are dropped to make iat, nbf
			// and exp agree. For example 12:00:05.734 becomes 12:00:05, and a 60-minute lifetime
			// gives exp 13:00:05.
			DateTime issuedUtc = new DateTime(nowUtc.Ticks - (nowUtc.Ticks % TimeSpan.TicksPerSecond), DateTimeKind.Utc);
			// The "N" format gives 32 hex digits without hyphens, the same format TryValidateToken
			// requires when it reads jti back.
			string loginId = Guid.NewGuid().ToString("N");
			var claims = new[]
			{
				new Claim(JwtRegisteredClaimNames.Sub, userId.ToString(CultureInfo.InvariantCulture)),
				new Claim(JwtRegisteredClaimNames.UniqueName, username),
				new Claim(JwtRegisteredClaimNames.Jti, loginId),
				new Claim(JwtRegisteredClaimNames.Iat, EpochTime.GetIntDate(issuedUtc).ToString(CultureInfo.InvariantCulture), ClaimValueTypes.Integer64)
			};

			var credentials = new SigningCredentials(_key, SecurityAlgorithms.HmacSha256);
			var token = new JwtSecurityToken(_issuer, _audience, claims, issuedUtc, issuedUtc.Add(_lifetime), credentials);

			return new MobileAccessToken
			{
				AccessToken = new JwtSecurityTokenHandler().WriteToken(token),
				TokenType = "Bearer",
				ExpiresUtc = token.ValidTo,
				LoginId = loginId
			};
		}

		public bool TryValidateToken(BaseController controller, string token, out MobileTokenIdentity identity)
		{
			controller.Log("In TryValidateToken 1", "TryValidateToken");
			identity = null;
			if (string.IsNullOrWhiteSpace(token) || token.Length > MaximumTokenLength) return false;
			controller.Log("In TryValidateToken 2", "TryValidateToken");

			// MapInboundClaims is off so claims keep their short JWT names such as sub and jti,
			// which the FindFirst lookups below depend on.
			var handler = new JwtSecurityTokenHandler { MapInboundClaims = false, MaximumTokenSizeInBytes = MaximumTokenLength };
			// Only HS256 tokens signed with this key and naming this issuer and audience pass.
			// Because clock skew is zero, a token stops validating at its exp second.
			var parameters = new TokenValidationParameters
			{
				RequireSignedTokens = true,
				ValidateIssuerSigningKey = true,
				IssuerSigningKey = _key,
				ValidAlgorithms = new[] { SecurityAlgorithms.HmacSha256 },
				ValidateIssuer = true,
				ValidIssuer = _issuer,
				ValidateAudience = true,
				ValidAudience = _audience,
				IgnoreTrailingSlashWhenValidatingAudience = false,
				RequireAudience = true,
				RequireExpirationTime = true,
				ValidateLifetime = true,
				ClockSkew = TimeSpan.Zero,
				AuthenticationType = "Bearer",
				NameClaimType = JwtRegisteredClaimNames.UniqueName
			};
			controller.Log("In TryValidateToken 3", "TryValidateToken");
			try
			{
				SecurityToken validatedToken;
				ClaimsPrincipal principal = handler.ValidateToken(token, parameters, out validatedToken);
				string rawUserId = principal.FindFirst(JwtRegisteredClaimNames.Sub)?.Value;
				string username = principal.FindFirst(JwtRegisteredClaimNames.UniqueName)?.Value;
				string loginId = principal.FindFirst(JwtRegisteredClaimNames.Jti)?.Value;
				int userId;
				Guid parsedLoginId;
				// A token with a valid signature is still rejected unless sub is a plain positive
				// integer (NumberStyles.None refuses signs and spaces), the name is present and
				// jti is a non-empty GUID in "N" form.
				if (principal.Identity?.IsAuthenticated != true
				    || !int.TryParse(rawUserId, NumberStyles.None, CultureInfo.InvariantCulture, out userId)
				    || userId <= 0
				    || string.IsNullOrWhiteSpace(username)
				    || !Guid.TryParseExact(loginId, "N", out parsedLoginId)
				    || parsedLoginId == Guid.Empty)
				{
					controller.Log("TryValidateToken Failed 1", "TryValidateToken");
					return false;
				}

				identity = new MobileTokenIdentity(userId, username, loginId, validatedToken.ValidTo, principal);
				return true;
			}
			catch (SecurityTokenException stex)
			{
				// Expired, wrongly signed or wrongly addressed tokens end here. Exception types
				// other than the two caught ones reach the caller.
				controller.Log("SecurityTokenException in TryValidateToken: " + stex.ToString(), "TryValidateToken");
				return false;
			}
			catch (ArgumentException aex)
			{
				controller.Log("ArgumentException in TryValidateToken: " + aex.ToString(), "TryValidateToken");
				return false;
			}
		}

		public static string GenerateSigningKey()
		{
			// 32 bytes encode to 44 Base64 characters and meet the constructor's minimum key size
			// exactly.
			var bytes = new byte[32];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			return Convert.ToBase64String(bytes);
		}
	}

	/// <summary>
	/// Holds what CreateToken returns: the encoded JWT, the scheme name Bearer, the exp time and
	/// the login id that is also stored in jti.
	/// </summary>
	public sealed class MobileAccessToken
	{
		public string AccessToken { get; set; }
		public string TokenType { get; set; }
		public DateTime ExpiresUtc { get; set; }
		public string LoginId { get; set; }
	}

	public sealed class MobileTokenIdentity
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly, such as TryValidateToken,
		/// can create an identity.
		/// </summary>
		internal MobileTokenIdentity(int userId, string username, string loginId, DateTime expiresUtc, ClaimsPrincipal principal)
		{
			UserId = userId;
			Username = username;
			LoginId = loginId;
			ExpiresUtc = expiresUtc;
			Principal = principal;
		}

		public int UserId { get; private set; }
		public string Username { get; private set; }
		public string LoginId { get; private set; }
		public DateTime ExpiresUtc { get; private set; }
		public ClaimsPrincipal Principal { get; private set; }
	}
}
