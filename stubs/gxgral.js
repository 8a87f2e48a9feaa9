/* Stand-in for GeneXus's client script (gxgral.js): shows the page, answers the gx.evt and gx.csv calls that the
   page's HTML makes, posts the form when a filter changes, and posts the event of a clicked button, image or
   grid-row image in _EventName, _EventGridId and _EventRowId. */
var gx = {
   csv: { validForm: function () { return true; } },
   evt: {
      onkeyup: function () { },
      onkeypress: function () { return true; },
      onchange: function (ctrl) { ctrl.form.submit(); },
      execEvt: function (cmp, flag, evt) {
         var form = document.forms.MAINFORM, row = /\.(\d{4})$/.exec(evt), grid = document.getElementById("GridContainerDiv");
         form._EventName.value = evt;
         form._EventGridId.value = row && grid ? grid.getAttribute("data-gxgridid") : "";
         form._EventRowId.value = row ? row[1] : "";
         form.submit();
      }
   }
};
document.addEventListener("DOMContentLoaded", function () { document.body.style.opacity = 1; });
