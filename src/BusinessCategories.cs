namespace Google
{
    /// <summary>The business categories that <see cref="CategoryPickerDialog"/> offers.</summary>
    public static class BusinessCategories
    {
        /// <summary>Every category the picker lists; the dialog dedupes, drops blanks and sorts.</summary>
        public static readonly string[] All =
        {
            "Accountant", "Advertising agency", "Animal shelter", "Antique store", "Appliance store",
            "Architect", "Art gallery", "Auto parts store", "Auto repair shop", "Bakery",
            "Bank", "Bar", "Barber", "Beauty salon", "Bicycle shop",
            "Book store", "Bowling alley", "Brewery", "Butcher shop", "Cafe",
            "Car dealer", "Car rental", "Car wash", "Carpet cleaning", "Caterer",
            "Child care", "Chiropractor", "Church", "Cinema", "Cleaning service",
            "Clothing store", "Coffee shop", "Computer repair", "Construction company", "Convenience store",
            "Cosmetics store", "Coworking space", "Dance school", "Dentist", "Department store",
            "Doctor", "Driving school", "Dry cleaner", "Electrician", "Electronics store",
            "Event venue", "Fast food restaurant", "Fitness center", "Florist", "Funeral home",
            "Furniture store", "Gas station", "Gift shop", "Grocery store", "Gym",
            "Hair salon", "Hardware store", "Home goods store", "Hospital", "Hotel",
            "Ice cream shop", "Insurance agency", "Interior designer", "Jewelry store", "Landscaper",
            "Language school", "Laundromat", "Law firm", "Library", "Liquor store",
            "Locksmith", "Massage therapist", "Mobile phone store", "Motel", "Moving company",
            "Museum", "Music school", "Nail salon", "Night club", "Optician",
            "Painter", "Pet groomer", "Pet store", "Pharmacy", "Photographer",
            "Physiotherapist", "Pizza restaurant", "Plumber", "Post office", "Pub",
            "Real estate agency", "Restaurant", "Roofing contractor", "School", "Shoe store",
            "Spa", "Sporting goods store", "Supermarket", "Sushi restaurant", "Tailor",
            "Tattoo shop", "Taxi service", "Toy store", "Travel agency", "Veterinarian",
            "Wine bar", "Yoga studio"
        };

        /// <summary>
        /// Shown as chips above the list and bound as they stand, so they hold no blanks or
        /// duplicates, and each is also in <see cref="All"/>.
        /// </summary>
        public static readonly string[] Popular =
        {
            "Restaurant", "Cafe", "Bar", "Hotel", "Hair salon", "Dentist", "Plumber", "Gym"
        };
    }
}
