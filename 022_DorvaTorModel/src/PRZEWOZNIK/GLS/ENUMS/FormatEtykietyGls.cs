/*
 * Label output layouts, all PDF; roll_160x100_pdf is value 0 and so the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS
{
    public enum FormatEtykietyGls
    {
        roll_160x100_pdf,
        one_label_on_a4_pdf,
        one_label_on_a4_lt_pdf,
        one_label_on_a4_rt_pdf,
        one_label_on_a4_lb_pdf,
        one_label_on_a4_rb_pdf,
        four_labels_on_a4_pdf,
        four_labels_on_a4_right_pdf
    }
}
