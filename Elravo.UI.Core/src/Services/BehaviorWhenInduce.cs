/*
 * Action taken when an offering is clicked; OpenURL is what a default Offering gets.
 */
namespace Elravo.UI.Core.Services
{
    public enum BehaviorWhenInduce
    {
        OpenURL,
        OpenSubscrptionService,
        OpenBOCBOL,
        OpenBOCBOLlogin,
        OpenBasketIn,
        ConnectAdvanced,
        OpenBrotherPlusBenefitPage,
        OpenOneBenefitPage,
    }
}
