// Written from its callers (ISecureCertificationService.GetUserInfo; the Mac SecureCertificationService builds it).
namespace Elravo.UI.Core.Services
{
    /// <summary>The user name and password entered for a secure-scan device, built like the descriptor messages.</summary>
    public sealed class SecureScan
    {
        public string UserName { get; private set; }
        public string PassWord { get; private set; }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public sealed class Builder
        {
            private readonly SecureScan result = new SecureScan();

            public Builder SetUserName(string value)
            {
                this.result.UserName = value;
                return this;
            }

            public Builder SetPassWord(string value)
            {
                this.result.PassWord = value;
                return this;
            }

            public SecureScan Build()
            {
                return new SecureScan { UserName = this.result.UserName, PassWord = this.result.PassWord };
            }
        }
    }
}
