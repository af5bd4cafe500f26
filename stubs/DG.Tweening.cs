// A stand-in for DOTween, not DOTween itself: the scripts import DG.Tweening and call nothing in it, so the
// namespace alone is declared here, where the scripts' `using` finds it.
namespace DG.Tweening {
}
