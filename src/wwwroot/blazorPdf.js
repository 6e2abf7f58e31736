// Browser functions that HtmlConverter calls through IJSRuntime; html2pdf.bundle.min.js must be loaded first.

// Moves each child shorter than a page that would cross a page boundary to the start of the next page.
window.addBreakSpace = (id, pageLength) => {
    const element = document.getElementById(id);
    for (const child of [...element.children]) {
        const top = child.getBoundingClientRect().top - element.getBoundingClientRect().top + element.scrollTop;
        const nextPage = (Math.floor(top / pageLength) + 1) * pageLength;
        if (child.offsetHeight < pageLength && top + child.offsetHeight > nextPage) {
            const spacer = document.createElement("div");
            spacer.style.height = (nextPage - top) + "px";
            element.insertBefore(spacer, child);
        }
    }
};

// Options sends jsPdf; html2pdf reads it as jsPDF.
window.printToPdfById = (id, optionsJson) => {
    const { jsPdf, ...options } = JSON.parse(optionsJson);
    return html2pdf().set({ ...options, jsPDF: jsPdf }).from(document.getElementById(id)).save();
};
