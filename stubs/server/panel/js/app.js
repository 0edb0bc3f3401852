document.addEventListener('DOMContentLoaded', function () { document.title += ' (offline panel)'; });
