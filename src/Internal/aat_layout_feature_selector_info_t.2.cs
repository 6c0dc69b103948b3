namespace HarfBuzz.Internal {
	public partial class aat_layout_feature_selector_info_t {
		public aat_layout_feature_selector_info_t ()
		{
		}
		}
}
