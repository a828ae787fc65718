// Stand-in for the app store's billing: answers unpaid unless a test sets Paid.
public static class Store {
    public static bool Paid;
    public static bool Buy(string productId) {
        System.Console.WriteLine("Store: buy " + productId + ": " + (Paid ? "paid" : "not paid"));
        return Paid;
    }
}
