/*
 * Contracts for in-app purchase handling: a default processor validates SKUs and completes
 * results, while a custom processor receives each purchase and records its resolution.
 */
namespace GoogleMobileAds.Api
{
	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	public interface IInAppPurchaseResult
	{
		string ProductId { get; }
		void FinishPurchase();
	}

	public interface ICustomInAppPurchase
	{
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}
}
